// Shop, ad, feeding, party, log, worlds, tutorial and settings, played through example/'s scenes with the
// player's commands.
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test drives the game only through TestGame.Do command strings and then reads the result
/// back from labels, found objects and game statics. TestGame's assembly attribute turns off
/// parallel test runs, because all tests share one engine and the game's statics.
/// </summary>
public class MenuAndWorldPlayTests
{
	static string Label(string name) { return RuleGame.Label(name); }
	/// <summary>
	/// This is true whenever TestGame.Find, through Commands.FindActive, returns an object for the
	/// name, and false when it returns null.
	/// </summary>
	static bool Shown(string name) { return TestGame.Find(name) != null; }
	/// <summary>
	/// There are no null checks in this chain, so an absent object or one without an Image throws,
	/// and the test fails with an exception rather than an assertion message.
	/// </summary>
	static string Art(string name) { return TestGame.Find(name).GetComponent<Image>().sprite.name; }

	[Fact]
	public void ShopPricesAndOnlyApprovedPurchasesPay()
	{
		// Most tests start from RuleGame.Returning. Some pass (key, value) pairs named like the
		// PlayerPrefs keys that the tutorial test writes directly, and later assertions depend on
		// those values.
		RuleGame.Returning();
		TestGame.Do("click ShopButton");
		// Product 4's price is read here because it is the item bought below, so the price and the
		// reward are checked on the same product.
		Assert.Equal("$0.99", Label("ShopPrice0"));
		Assert.Equal("$1.99", Label("ShopPrice4"));

		// Unpaid: nothing.
		TestGame.Do("click BuyProduct1", "wait 5");
		// No approval was given for this click, so after a 5 second wait the gem count must still
		// be 0.
		Assert.Equal(0, Inventory.GetGemCount());

		// The starter pack, approved: 500 coins and 15 gems fly to the labels.
		UnityEngine.Purchasing.StandardPurchasingModule.ApproveNextPurchase();
		TestGame.Do("click BuyProduct4", "wait 5");
		// The Inventory counts, the coin and gem labels, and the Starter_Pack int are all checked
		// after the same 5 second wait.
		Assert.Equal(500, Inventory.GetCoinCount());
		Assert.Equal(15, Inventory.GetGemCount());
		Assert.Equal("500", Label("CoinsLabel"));
		Assert.Equal("15", Label("GemsLabel"));
		Assert.Equal(1, PlayerPrefs.GetInt("Starter_Pack"));
	}

	[Fact]
	public void AfterSixEggsTheAdOfferDropsCoins()
	{
		// CAT_TRAVEL_COUNT starts at 5, so the egg taken below brings TravelCount to 6. Before
		// that, AdFly must stay absent even after 20 seconds.
		RuleGame.Returning(("CAT_TRAVEL_COUNT", 5));
		TestGame.Do("wait 20");
		Assert.False(Shown("AdFly"));

		// The sixth egg: fill the bar and take the egg.
		for (int i = 0; i < 80 && !Shown("EggnergyGimmeButton"); i++)
			TestGame.Do("tap Chichen(Clone)");
		// The tapping loop above stops early once the button shows and is capped at 80 taps. The
		// waits around this click let the egg be taken before TravelCount is read.
		TestGame.Do("wait 2", "click EggnergyGimmeButton", "wait 2");
		Assert.Equal(6, EggsManager.instance.TravelCount);
		Assert.True(Shown("AdFly"));

		// Coins are found by diffing Gold objects before and after the tap, so coins already in
		// the scene are excluded. For example, with 3 before and 83 after, the 80 new ones are
		// summed.
		Gold[] before = Object.FindObjectsOfType<Gold>();
		TestGame.Do("tap AdFly");
		Assert.False(Shown("AdFly"));
		Gold[] coins = Object.FindObjectsOfType<Gold>().Except(before).ToArray();
		Assert.InRange(coins.Sum(c => c.Quantity), 70, 100);
		// Every new coin holds a quantity of 1, so the sum checked above equals the number of new
		// coin objects.
		Assert.All(coins, c => Assert.Equal(1, c.Quantity));
	}

	[Fact]
	public void FeedModeWalksHomeAndTenFeedsRaiseTheLevel()
	{
		// FeedyCounts is the seed count that SeedsCounter then shows as "100".
		RuleGame.Returning(("FeedyCounts", 100));
		TestGame.Do("click FeedButton", "wait 6");
		Assert.False(Shown("BottomUI"));
		ChichenController pal = Garden.instance.GetSpawnedChichen(0);
		// After 6 seconds, pal 0 must be within 0.1 units of its home target. Index 0 is also the
		// FeedName0/FeedWeight0 row read next.
		Assert.True(Vector2.Distance(pal.transform.position, Garden.instance.GetHomeTarget(pal.SpawnID).position) <= 0.1f);
		Assert.Equal(PalsWindow.GetPalChichenName(0, eWorlds.Forest), Label("FeedName0"));
		Assert.Equal(PalsWindow.GetPalWeigth(0, eWorlds.Forest), Label("FeedWeight0"));
		Assert.Equal("100", Label("SeedsCounter"));
		// A newborn is level 1: each feed costs 1 seed, the tenth raises it to level 2.
		Assert.Equal("1", Label("FeedLevel0"));

		// Ten clicks at 1 seed each take 100 down to 90 and raise the level from 1 to 2. The level
		// is checked both on the label and through GetGordiLevel on the raw weight.
		for (int i = 0; i < 10; i++)
			TestGame.Do("click FeedStats0");
		Assert.Equal(90, Feeder.instance.seeds);
		Assert.Equal("90", Label("SeedsCounter"));
		Assert.Equal("2", Label("FeedLevel0"));
		Assert.Equal(2, Feeder.GetGordiLevel(PartySelector.GetPalWeigthRaw(0, eWorlds.Forest)));
		Assert.Equal(PalsWindow.GetPalWeigth(0, eWorlds.Forest), Label("FeedWeight0"));

		// FeedDoneButton leaves feed mode: BottomUI shows again and FeedUI is gone.
		TestGame.Do("click FeedDoneButton");
		Assert.True(Shown("BottomUI"));
		Assert.False(Shown("FeedUI"));
	}

	[Fact]
	public void PartyShowsPalsAndTheSheetRenamesAndSells()
	{
		// Caves starts with two pals, and the second has a feed progress of 4. That value is
		// expected at index 0 once the first Caves pal is sold.
		RuleGame.Returning(("POPULATION_Caves", 2), ("GARDEN_CHICHEN_Caves_0", 3), ("GARDEN_CHICHEN_Caves_1", 5), ("GARDEN_CHICHEN_NAME_Caves_1", 7), ("FeedProgress_Caves_1", 4));
		ChichenRawData rare = WorldManager.currentWorldData.chichensOnLevel[2];
		// Adding this pal gives Forest two pals, index 0 and index 1. Index 1 shows the price
		// "200<sprite=0>", and after the later sale Forest's population falls from 2 to 1.
		Garden.instance.TryAddChichen(rare, eWorlds.Forest, 0.63f);
		TestGame.Do("click MenuButton", "click PartyButton");
		Assert.Equal("Forest", Label("PartyWorldLabel"));
		Assert.Equal(PalsWindow.GetPalChichenName(1, eWorlds.Forest), Label("PartyPalName1"));
		Assert.Equal("200<sprite=0>", Label("PartyPalPrice1"));
		Assert.True(Shown("PartyEmpty2"));
		TestGame.Do("click PartyNextWorldButton");
		Assert.Equal("Caves", Label("PartyWorldLabel"));
		Assert.True(Shown("PartyEmpty2"));

		// Another world's pal sold: its later pals move down as they were, feeding included; the garden's stay.
		string[] later = { Art("PartyPalImage1"), Label("PartyPalName1"), Label("PartyPalWeight1"), Label("PartyPalPrice1") };
		TestGame.Do("click PartyPal0", "click SheetSellButton", "click ConfirmYesButton", "wait 3", "click PartyNextWorldButton");
		Assert.Equal(later, new[] { Art("PartyPalImage0"), Label("PartyPalName0"), Label("PartyPalWeight0"), Label("PartyPalPrice0") });
		Assert.True(Shown("PartyEmpty1"));
		// The feed progress stored for Caves index 1 is now found at index 0, so it moved with its
		// pal.
		Assert.Equal(4, Feeder.instance.GetChichenFeedProgress(0, eWorlds.Caves));
		Assert.Equal(2, Garden.instance.spawnedChichens.Count);
		int coins = Inventory.GetCoinCount();
		// Coins are read before this, so the sale can be checked as exactly +200. Clicking
		// PartyPal1 in Forest opens that pal's sheet and closes PartyWindow.
		TestGame.Do("click PartyPreviousWorldButton", "click PartyPal1");
		Assert.False(Shown("PartyWindow"));

		// Rename, then an empty name restores the table's name.
		string original = PalsWindow.GetPalChichenName(1, eWorlds.Forest);
		TestGame.Do("type SheetNameInput Bob");
		Assert.Equal("Bob", PalsWindow.GetPalChichenName(1, eWorlds.Forest));
		// This command ends in a space, so the typed name is empty. GetPalChichenName then returns
		// the name from before the rename, and the input field shows it again.
		TestGame.Do("type SheetNameInput ");
		Assert.Equal(original, PalsWindow.GetPalChichenName(1, eWorlds.Forest));
		Assert.Equal(original, TestGame.Find("SheetNameInput").GetComponent<TMP_InputField>().text);

		// Sell for the price, after the question.
		TestGame.Do("click SheetSellButton");
		Assert.Contains(original, Label("ConfirmationQuestion"));
		TestGame.Do("click ConfirmYesButton", "wait 3");
		// After the sale Forest's population is 1 and one chichen remains spawned. Coins rise by
		// the listed 200, and PartyWindow returns with slot 1 empty.
		Assert.Equal(1, WorldManager.GetWorldPopulation(eWorlds.Forest));
		Assert.Single(Garden.instance.spawnedChichens);
		Assert.Equal(coins + 200, Inventory.GetCoinCount());
		Assert.True(Shown("PartyWindow"));
		Assert.True(Shown("PartyEmpty1"));
	}

	[Fact]
	public void TheLogBrowsesWorldsAndTravels()
	{
		RuleGame.Returning(("WORLDUNLOCKED_Caves", 1), ("CHICHEN_SAVEKEY_4", 1));
		TestGame.Do("click MenuButton", "click LogButton");
		Assert.Equal("Forest", Label("LogWorldName"));
		Assert.Equal("Forest_tuki_idle_0", Art("LogSlotImage1"));
		Assert.Equal("locked_chichen", Art("LogSlotImage2"));
		// At first the log shows Forest, and travel from it is not interactable. Once the view
		// moves to Caves, which this test unlocks, the travel click moves currentWorld there.
		Assert.False(TestGame.Find("LogTravelButton").GetComponent<Button>().interactable);

		TestGame.Do("click LogNextWorldButton");
		Assert.Equal("Caves", Label("LogWorldName"));
		Assert.Equal("locked_chichen", Art("LogSlotImage0"));
		Assert.Equal("Caves_pebbin_idle_0", Art("LogSlotImage1"));

		TestGame.Do("click LogTravelButton", "wait 3");
		Assert.False(Shown("ChichenLogWindow"));
		Assert.Equal(eWorlds.Caves, WorldManager.currentWorld);
	}

	[Fact]
	public void WorldsChangeBehindTheCurtainAndUnlockWithGems()
	{
		RuleGame.Returning(("WORLD_TUTORIAL", 1), ("SmartyCounts", 20));
		Assert.Equal("1/10", Label("PopulationLabel"));
		TestGame.Do("click NextWorldButton");
		// Right after the click the curtain is up and currentWorld is still Forest. The switch to
		// Caves happens during the 3 second wait behind it.
		Assert.True(Shown("CurtainMask"));
		Assert.Equal(eWorlds.Forest, WorldManager.currentWorld);
		TestGame.Do("wait 3");
		Assert.False(Shown("CurtainMask"));
		Assert.Equal(eWorlds.Caves, WorldManager.currentWorld);
		Assert.Equal("Caves", Label("GardenPurchaserTitle"));
		Assert.Equal("12<sprite=1>", Label("GardenPurchaserPrice"));
		Assert.Equal("0/10", Label("PopulationLabel"));

		TestGame.Do("click GardenPurchaserYesButton");
		// The unlock price is 12 gems and 8 remain, so 20 gems were held before. Buying sets Caves
		// to 1/10 and the ambient clip to Chichens_BG2, and returning to Forest restores
		// Chichens_BG1.
		Assert.Equal(8, Inventory.GetGemCount());
		Assert.True(WorldManager.isWorldUnlocked(eWorlds.Caves));
		Assert.Equal("1/10", Label("PopulationLabel"));
		Assert.Equal("Chichens_BG2", SoundManager.instance.AmbientSource.clip.name);

		TestGame.Do("click PreviousWorldButton", "wait 3");
		Assert.Equal(eWorlds.Forest, WorldManager.currentWorld);
		Assert.Equal("Chichens_BG1", SoundManager.instance.AmbientSource.clip.name);
	}

	[Fact]
	public void TheFirstLaunchTutorialAndTheLaterOnes()
	{
		UnityEngine.Random.InitState(1);   // the tutorial's egg hatches an uncommon pal, so the log fills later
		// Fresh points PLAYERPREFS_FILE at a new temp file and resets statics without launching.
		// DerpyCounts is written into that file, and Relaunch performs the first launch from it.
		TestGame.Fresh();
		PlayerPrefs.SetInt("DerpyCounts", 500);
		TestGame.Relaunch();
		Assert.Equal(0, Inventory.GetCoinCount());

		TestGame.Do("click BetaPlayButton");
		for (int i = 1; i <= 4; i++)
		{
			Assert.True(Shown("TutorialStep" + i));
			TestGame.Do("click TutorialNext" + i);
		}
		Assert.True(Shown("TutorialSpawnStep"));
		// This taps screen point 0 0, at most 60 times, until TutorialGimmeButton shows.
		for (int i = 0; i < 60 && !Shown("TutorialGimmeButton"); i++)
			TestGame.Do("tap 0 0");
		TestGame.Do("wait 1", "click TutorialGimmeButton");
		Assert.True(Shown("TutorialWaitStep"));
		// An 11 second wait brings the tutorial egg to TutorialHatchStep. Hatching it from
		// EggSlot0 and leaving through BFDExitArrow leads to step 10.
		TestGame.Do("wait 11");
		Assert.True(Shown("TutorialHatchStep"));
		TestGame.Do("click EggSlot0", "click BFDExitArrow");
		Assert.True(Shown("TutorialStep10"));
		TestGame.Do("click TutorialNext10");
		// Pots are tapped while any BreakablePot(Clone) is shown, up to 20 taps.
		for (int i = 0; i < 20 && Shown("BreakablePot(Clone)"); i++)
			TestGame.Do("tap BreakablePot(Clone)");
		TestGame.Do("wait 1");
		Assert.True(Shown("TutorialStep13"));
		TestGame.Do("click TutorialNext13");
		Assert.False(TutorialManager.onTutorial);
		Assert.False(Shown("TutorialStep13"));
		Assert.True(TestGame.Find("ShopButton").GetComponent<Button>().interactable);

		// Past the tutorial: the next egg in slot 0 asks to tap it, a third egg shows the world arrows,
		// and a hatch that fills the world (and its log) tells of the discounts. Saved between two
		// launches: seven more fills and rare pals, seen in the log.
		TestGame.Relaunch(() =>
		{
			// Relaunch runs this action after Quit and before PlayerPrefs.Save and the reload, so
			// the next launch reads these writes. They add seven Forest pals (slots 2 to 8) and
			// set the population to 9.
			for (int i = 2; i < 9; i++)
			{
				PlayerPrefs.SetInt("GARDEN_CHICHEN_Forest_" + i, 2);
				PlayerPrefs.SetFloat("GARDEN_CHICHEN_SCALE_NAME_Forest_" + i, 0.7f);
			}
			PlayerPrefs.SetInt("POPULATION_Forest", 9);
			PlayerPrefs.SetInt("ENERGY_FILLED", 8);
			PlayerPrefs.SetInt("CHICHEN_SAVEKEY_2", 1);
		});
		for (int i = 0; i < 80 && !Shown("EggnergyGimmeButton"); i++)
			TestGame.Do("tap Chichen(Clone)");
		TestGame.Do("wait 2", "click EggnergyGimmeButton");
		Assert.True(Shown("TapItTutorial"));
		Assert.True(Shown("NewWorldTutorial"));
		TestGame.Do("click NewWorldTutorialButton");
		Assert.True(TestGame.Find("NextWorldButton").GetComponent<Button>().interactable);

		// After 31 seconds the slot 0 egg is hatched. TapItTutorial is then gone,
		// HalfDiscountTutorial shows, and LogFullLabel names Forest.
		TestGame.Do("wait 31", "click EggSlot0", "click BFDExitArrow");
		Assert.False(Shown("TapItTutorial"));
		Assert.True(Shown("HalfDiscountTutorial"));
		Assert.Contains("Forest", TutorialManager.instance.LogFullLabel.text);
	}

	[Fact]
	public void SettingsLanguageVolumeNotificationsAndMute()
	{
		RuleGame.Returning();
		TestGame.Do("click MenuButton", "click SettingsButton", "click FlagES");
		Assert.Equal("Lenguaje", Label("SettingsLanguage"));
		Assert.Equal("Tienda", Label("ShopButtonText"));

		TestGame.Do("slide MusicSlider 0.5", "click NotificationsButton", "click MuteButton");
		// A slider value of 0.5 sets the ambient volume to 0.5 and the music volume to 0.3,
		// compared to 3 decimal places.
		Assert.Equal(0.5f, SoundManager.instance.AmbientSource.volume);
		Assert.Equal(0.3f, SoundManager.instance.MusicSource.volume, 3);
		Assert.Equal("OFF", Label("NotificationsLabel"));
		Assert.False(NotificationsState.notificationsEnabled);
		// With notifications off, losing and regaining focus must leave the Android scheduled list
		// empty.
		TestGame.Do("focus off", "focus on");
		Assert.Empty(TestGame.Scheduled);

		// All kept for the next launch.
		TestGame.Relaunch();
		// On relaunch BetaPlayButton is clicked first, then the language, slider, notification
		// state and mute are checked as kept.
		TestGame.Do("click BetaPlayButton", "click MenuButton", "click SettingsButton");
		Assert.Equal("Lenguaje", Label("SettingsLanguage"));
		Assert.Equal(0.5f, TestGame.Find("MusicSlider").GetComponent<Slider>().value);
		Assert.Equal("OFF", Label("NotificationsLabel"));
		Assert.True(SoundManager.instance.Muted);

		// Muted, a tap on a chichen plays no effect; unmuted, it does.
		TestGame.Do("tap Chichen(Clone)");
		// While muted, no AudioSource on the SoundManager plays after a tap. After UnmuteButton
		// and a 1 second wait, a tap leaves at least one playing.
		Assert.DoesNotContain(SoundManager.instance.GetComponents<AudioSource>(), a => a.isPlaying);
		TestGame.Do("click UnmuteButton", "wait 1", "tap Chichen(Clone)");
		Assert.Contains(SoundManager.instance.GetComponents<AudioSource>(), a => a.isPlaying);

		// FlagEN and a second NotificationsButton click bring back English and ON.
		TestGame.Do("click FlagEN", "click NotificationsButton");
		Assert.Equal("Language", Label("SettingsLanguage"));
		Assert.Equal("ON", Label("NotificationsLabel"));
	}
}
