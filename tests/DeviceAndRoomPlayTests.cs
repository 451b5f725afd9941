// Notifications, back key, share, promo code, links, rooms and the game's debug tools, as the player does
// them: example/'s scenes driven by the player's commands; each asserts what the feature promises, read
// from the game's state or the screen.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Google2u;
using SA.Android.App;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class DeviceAndRoomPlayTests
{
	/// <summary>A returning player's garden with an egg in slot 0 that opens this many minutes from now.</summary>
	static void ReturningWithEgg(double minutes)
	{
		TestGame.Fresh();
		PlayerPrefs.SetInt("TUTORIAL_PASSED", 1);
		DateTime now = UnbiasedTime.Instance.Now();
		DateEvents.UpdateDatePair("EGGFRIEND_0", now.AddMinutes(minutes));
		DateEvents.UpdateDatePair("EGGFRIEND_0_START", now);
		TestGame.Relaunch();
	}

	[Fact]
	public void Notifications()
	{
		// No egg: the 7-day and 15-day reminders alone.
		RuleGame.Returning();
		TestGame.Do("focus off");
		Assert.Equal(new[] { 7, 15 }, TestGame.Scheduled.Select(n => n.id));

		ReturningWithEgg(30);
		DateTime open = EggsManager.instance.eggs[0].GetOpenDate();
		TestGame.Do("click MenuButton", "click SettingsButton", "click DebugButton", "focus off");

		// The egg's reminder (the main one, id 0), then the 7-day and 15-day ones.
		var scheduled = TestGame.Scheduled;
		Assert.Equal(new[] { 0, 7, 15 }, scheduled.Select(n => n.id));
		Assert.InRange((scheduled[0].fireTime - open).TotalSeconds, -1, 1);
		Assert.Equal(7 * 86400, scheduled[1].seconds);
		Assert.Equal(15 * 86400, scheduled[2].seconds);
		string text = TestGame.Find("NotificationsDebugText").GetComponent<Text>().text;
		Assert.Contains("id: 0", text);
		Assert.Contains("date:" + open, text);

		TestGame.Do("focus on");
		Assert.Equal(new[] { 7, 15 }, TestGame.Scheduled.Select(n => n.id));

		// Quitting sends the egg's reminder again and keeps it.
		TestGame.Do("quit");
		Assert.Equal(new[] { 0, 7, 15 }, TestGame.Scheduled.Select(n => n.id));
	}

	[Fact]
	public void AndroidBack()
	{
		RuleGame.Returning();
		TestGame.Do("click MenuButton", "click SettingsButton", "click RateUsButton", "back");
		Assert.Null(TestGame.Find("RateWindow"));
		Assert.NotNull(TestGame.Find("Settings"));

		// Under it, the reveal of the garden's first chichen (shown at launch), closed by its arrow while
		// buried: back closes the settings and then skips it.
		TestGame.Do("click BFDExitArrow", "back");
		Assert.Null(TestGame.Find("Settings"));
		Assert.Null(TestGame.Find("BFDGroup"));
		Assert.Null(AndroidDialog.Open);

		TestGame.Do("back");
		Assert.Equal("Close app", AndroidDialog.Open.title);
		TestGame.Do("answer yes");
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void Share()
	{
		// Run after a scene reload: a grant reaching an old handler would pay twice.
		ReturningWithEgg(-1);
		TestGame.ReloadGarden();
		TestGame.Do("click EggSlot0", "click BFDShareButton");
		Assert.Equal(new[] { AN_Permission.WRITE_EXTERNAL_STORAGE }, PermissionsManager.Pending);
		int coins = Inventory.GetCoinCount();

		// Refused: a toast, no share, no coins.
		TestGame.Do("answer no");
		Assert.Equal(LanguageWizard.GetGameText(GameTexts.rowIds.permission_storage1), Assert.Single(AndroidToast.Toasts));
		Assert.Empty(UM_ShareUtility.Shares);

		TestGame.Do("click BFDShareButton", "answer yes");
		UM_ShareUtility.Share share = Assert.Single(UM_ShareUtility.Shares);
		Assert.Equal(LanguageWizard.GetGameText(GameTexts.rowIds.share_message), share.message);
		Assert.NotNull(share.texture);
		Assert.Equal(coins + 30, Inventory.GetCoinCount());
		Assert.NotNull(TestGame.Find("BFDExitArrow"));
	}

	[Fact]
	public void PromoCode()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		string codes = Path.Combine(Path.GetTempPath(), "chichen-codes-" + Guid.NewGuid().ToString("N") + ".json");
		File.WriteAllText(codes, "{\"spring-gift\": [{\"reward_type\": \"coins\", \"quantity\": 120}, {\"reward_type\": \"gems\", \"quantity\": 4}]}");
		string oldBase = Environment.GetEnvironmentVariable("WWW_BASE");
		PromoServer server = PromoServer.Start(port, codes);
		try
		{
			Environment.SetEnvironmentVariable("WWW_BASE", "http://127.0.0.1:" + port);
			RuleGame.Returning();
			TestGame.ReloadGarden();   // a reward reaching an old handler would be paid twice
			int coins = Inventory.GetCoinCount(), gems = Inventory.GetGemCount();
			TestGame.Do("click MenuButton", "click SettingsButton", "type PromoCodeInput Spring Gift");
			Assert.Equal(coins + 120, Inventory.GetCoinCount());
			Assert.Equal(gems + 4, Inventory.GetGemCount());
		}
		finally
		{
			server.Stop();
			Environment.SetEnvironmentVariable("WWW_BASE", oldBase);
			File.Delete(codes);
		}
	}

	[Fact]
	public void RateUsAndLinks()
	{
		RuleGame.Returning();
		TestGame.Do("click MenuButton", "click SettingsButton", "click WebsiteButton", "click RateUsButton", "click RateLaterButton");
		Assert.Null(TestGame.Find("RateWindow"));
		Assert.Equal(new[] { "https://rensavia.com" }, Host.OpenedUrls);

		TestGame.Do("click RateUsButton", "click RateNowButton");
		Assert.Null(TestGame.Find("RateWindow"));
		Assert.Equal("https://play.google.com/store/apps/details?id=com.rensavia.chichens", Host.OpenedUrls.Last());

		// Never: the window stays closed from then on.
		TestGame.Do("click RateUsButton", "click RateNeverButton", "click RateUsButton");
		Assert.Null(TestGame.Find("RateWindow"));
	}

	[Fact]
	public void Rooms()
	{
		RuleGame.Returning();
		TestGame.Do("click MenuButton", "click SettingsButton", "click DebugButton", "click DebugRoomButton");
		RoomData room = TestGame.Find("Room").GetComponent<RoomData>();
		Assert.Equal(WorldManager.currentWorldData.FloorSprite, room.FloorRenderer.sprite);
		ChichenController[] chichens = room.spawnedChichens.Values.ToArray();
		Assert.NotEmpty(chichens);
		Assert.All(chichens, c => Assert.True(c.gameObject.activeInHierarchy));
		Assert.DoesNotContain(room.Doors, d => d.isOpen);

		// The chichens die (their animation event): one door opens; tapped, it raises its event.
		int rooms = 0, worlds = 0;
		room.DoorSelected += () => rooms++;
		room.WorldDoorSelected += () => worlds++;
		TestGame.Do("click DebugKillRoomButton", "click DebugCloseButton", "click SettingsCloseButton");
		GameDoor door = Assert.Single(room.Doors, d => d.isOpen);
		TestGame.Do("tap " + door.name);
		Assert.Equal(door.type == GameDoor.DoorType.Room ? new[] { 1, 0 } : new[] { 0, 1 }, new[] { rooms, worlds });

		// Bonus coins: a broken pot of the room drops a coin.
		Gold[] coins = UnityEngine.Object.FindObjectsOfType<Gold>();
		Breakable pot = TestGame.Find("RoomPot0").GetComponent<Breakable>();
		for (int i = 0; i < 3 && pot.mCollider.enabled; i++)
			TestGame.Do("tap RoomPot0");
		Assert.Equal(1, Assert.Single(UnityEngine.Object.FindObjectsOfType<Gold>().Except(coins)).Quantity);

		// The room table draws by weight; the room is set up by the drawn type's initializer.
		RoomTable table = new RoomTable();
		table.AddToList(eRoomType.Normal, 0);
		table.AddToList(eRoomType.Stamina, 5);
		RoomData stamina = UnityEngine.Object.Instantiate(RoomManager.roomToCreate);
		stamina.InitRoom(table.GetRoomFromRandom());
		Assert.True(stamina.initializers[(int)eRoomType.Stamina].gameObject.activeSelf);
		Assert.False(stamina.initializers[(int)eRoomType.Normal].gameObject.activeSelf);
	}

	[Fact]
	public void ToolsInTheGame()
	{
		RuleGame.Returning();
		StringWriter log = new StringWriter();
		TextWriter stderr = Console.Error;
		Console.SetError(log);
		try { TestGame.Do("click MenuButton", "click SettingsButton", "click DebugButton"); }
		finally { Console.SetError(stderr); }
		// The loot table tester drew from each test table when the tools opened; the second can only give 20.
		Assert.Matches("Result: [123]\\b", log.ToString());
		Assert.Contains("Result: 20", log.ToString());

		TestGame.Do("click DebugEggnergyHackButton");
		int limit = UserStats.GetLimitEggnergy();
		Assert.Equal(limit, UserStats.eggnergy);
		Assert.Equal("Current : " + limit, RuleGame.Label("DebugCurrentLabel"));
		Assert.Equal("Target : " + limit, RuleGame.Label("DebugTargetLabel"));

		// Screen taker example: P paints the whole screen on its material, Space the reveal's area.
		Material painted = TestGame.Find("ScreenTakerExample").GetComponent<ScreenTakerExample>().exampleMaterial;
		TestGame.Do("key P");
		Assert.Equal(new[] { Screen.width, Screen.height }, new[] { painted.mainTexture.width, painted.mainTexture.height });
		Texture screen = painted.mainTexture;
		int ads = Advertisement.Shown.Count;
		TestGame.Do("key Space");
		Assert.NotSame(screen, painted.mainTexture);
		Assert.Equal(ads, Advertisement.Shown.Count);

		// Ads test: on, Space shows an ad.
		TestGame.Do("click DebugAdsTestButton", "key Space");
		Assert.Equal(ads + 1, Advertisement.Shown.Count);

		// Weapons: added with its stamina as durability, each use wears it, the last use breaks it.
		TestGame.Do("click DebugAddWeaponButton");
		Assert.Equal(10, UserStats.weapon.durability);
		for (int i = 0; i < 9; i++)
			TestGame.Do("click DebugUseWeaponButton");
		Assert.Equal(1, UserStats.weapon.durability);
		TestGame.Do("click DebugUseWeaponButton");
		Assert.False(UserStats.hasWeapon);
	}
}
