using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static: the tests stay in one class, run one at a time.
public class GameTests
{
	StringWriter log = new StringWriter();

	public GameTests()
	{
		// Clear drops objects and pending loads only; Engine.scenes, PlayerPrefs, DataCentre's
		// fields and Application.loadedLevelName keep what earlier tests left in them.
		Engine.Clear();
		Console.SetOut(log);
	}

	static T Make<T>() where T : Component, new() { return new GameObject().AddComponent<T>(); }
	static void Frames(int count) { for (int i = 0; i < count; i++) Engine.Frame(); }
	/// <summary>
	/// Splitting on the text gives one more piece than there are matches. For example, "a X b X"
	/// splits into three pieces, so the count is 2.
	/// </summary>
	int Count(string text) { return log.ToString().Split(text).Length - 1; }

	static InvDatabase Database()
	{
		InvDatabase db = Make<InvDatabase>();
		// Sword is ID 0 with levels 5 to 9. Buckler is ID 1 and keeps the default range of 1 to
		// 50.
		db.items.Add(new InvBaseItem { name = "Sword", slot = InvBaseItem.Slot.Weapon, minItemLevel = 5, maxItemLevel = 9 });
		db.items.Add(new InvBaseItem { name = "Buckler", slot = InvBaseItem.Slot.Shield });
		return db;
	}

	[Fact]
	public void BuffaloRunsInACircle()
	{
		BuffalloAI buffalo = Make<BuffalloAI>();
		buffalo._anim = buffalo.gameObject.AddComponent<Animation>();
		buffalo.RunningSpeed = 10;
		buffalo.TurningSpeed = 36;
		// 250 frames at the fixed deltaTime of 0.02 make 5 seconds, and 5 s times 36 degrees per
		// second is 180 degrees: half a circle, at the far side. The next 250 frames close the
		// circle back at the origin.
		Frames(250);
		Assert.True(buffalo._anim.IsPlaying("Run"));
		Assert.InRange(buffalo.transform.position.x, 31f, 32f); // the diameter: 2 * 10 / (36 degrees in radians)
		Frames(250);
		Assert.InRange(Vector3.Distance(buffalo.transform.position, new Vector3()), 0f, 0.1f);
	}

	[Fact]
	public void LionWalksRunsAndEats()
	{
		LionAI lion = Make<LionAI>();
		lion.gameObject.AddComponent<Animation>();
		lion.Deer = new GameObject().transform;
		lion.speed = 1;
		foreach ((float x, string clip) in new[] { (12f, "Walk"), (5f, "Run"), (1f, "MyEating"), (0f, "MyEating") })
		{
			// The Deer is placed relative to the lion's current position because the lion moves
			// between frames.
			lion.Deer.position = new Vector3(lion.transform.position.x + x, 0, 0);
			Engine.Frame();
			Assert.True(lion.Anim.IsPlaying(clip));
		}
		// One missing-receiver error across both eating frames shows HealthDecreased went out
		// once, not once per frame.
		Assert.Equal(1, Count("SendMessage HealthDecreased has no receiver!"));
		lion.Deer.position = new Vector3(lion.transform.position.x, 0, 12); // the z axis counts too
		Engine.Frame();
		Assert.True(lion.Anim.IsPlaying("Walk"));
		lion.standup();
		Assert.True(lion.Anim.IsPlaying("Death"));
	}

	[Fact]
	public void CheetahCreepsRunsJumpsAndStops()
	{
		CheetaAI cheetah = Make<CheetaAI>();
		cheetah.Anim = cheetah.gameObject.AddComponent<Animation>();
		cheetah.Deer = new GameObject().transform;
		cheetah.speed = 1;
		foreach ((float x, string clip) in new[] { (25f, "Creeping"), (5f, "Run"), (0.8f, "Jump"), (0f, "Jump"), (0f, "Jump") })
		{
			cheetah.Deer.position = new Vector3(cheetah.transform.position.x + x, 0, 0);
			Engine.Frame();
			Assert.True(cheetah.Anim.IsPlaying(clip));
		}
		Assert.Equal(1, Count("SendMessage Running has no receiver!"));
		// After jumping, the cheetah has set its own speed to 0.
		Assert.Equal(0, cheetah.speed);
		Assert.Equal(1, Count("Dis"));
		cheetah.Deer.position = new Vector3(cheetah.transform.position.x, 0, 25);
		Engine.Frame();
		Assert.True(cheetah.Anim.IsPlaying("Creeping"));
		cheetah.standup();
		Assert.True(cheetah.Anim.IsPlaying("Death"));
	}

	[Fact]
	public void EquipItemsEquipsKnownIdsThenRemovesItself()
	{
		Database();
		EquipItems player = Make<EquipItems>();
		// IDs 0 and 1 resolve to the two items; 7 is past the end of the list, so it only produces
		// the warning.
		player.itemIDs = new[] { 0, 7, 1 };
		Engine.Frame();
		InvEquipment equipment = player.GetComponent<InvEquipment>();
		InvGameItem sword = equipment.GetItem(InvBaseItem.Slot.Weapon);
		Assert.InRange(sword.itemLevel, 5, 9);
		// 0 to 11 covers all twelve Quality values.
		Assert.InRange((int)sword.quality, 0, 11);
		Assert.Equal("Buckler", equipment.GetItem(InvBaseItem.Slot.Shield).baseItem.name);
		Assert.Equal(1, Count("Warning: Can't resolve the item ID of 7"));
		// The stub's Destroy removes the component at once, so the check can follow the frame
		// directly.
		Assert.Null(player.GetComponent<EquipItems>());
	}

	[Fact]
	public void RandomItemIsEquippedOnClick()
	{
		InvDatabase db = Database();
		EquipRandomItem button = Make<EquipRandomItem>();
		button.SendMessage("OnClick"); // without equipment nothing happens
		button.equipment = Make<InvEquipment>();
		button.SendMessage("OnClick");
		InvGameItem item = button.equipment.GetItem(InvBaseItem.Slot.Weapon) ?? button.equipment.GetItem(InvBaseItem.Slot.Shield);
		// An item's id is the index of its base item in the database.
		Assert.Same(db.items[item.id], item.baseItem);
		db.items.Clear();
		button.SendMessage("OnClick"); // with an empty list nothing happens
	}

	[Fact]
	public void EquipmentSlotPicksUpAndDrops()
	{
		InvEquipment equipment = Make<InvEquipment>();
		InvGameItem sword = new InvGameItem(0, Database().items[0]);
		equipment.Equip(sword);
		UIEquipmentSlot weapon = Make<UIEquipmentSlot>(), shield = Make<UIEquipmentSlot>();
		weapon.equipment = shield.equipment = equipment;
		weapon.slot = InvBaseItem.Slot.Weapon;
		shield.slot = InvBaseItem.Slot.Shield;
		weapon.SendMessage("OnTooltip", true);
		Assert.Equal(1, Count("Sword"));
		weapon.SendMessage("OnClick");
		Assert.Null(equipment.GetItem(InvBaseItem.Slot.Weapon));
		// The sword is on the cursor shared by every slot and does not fit the shield slot. The
		// shield stays empty and the sword is still held for the next click.
		shield.SendMessage("OnClick");
		Assert.Null(equipment.GetItem(InvBaseItem.Slot.Shield));
		weapon.SendMessage("OnClick");
		Assert.Same(sword, equipment.GetItem(InvBaseItem.Slot.Weapon));
	}

	[Fact]
	public void LoadingPanelShowsOnlyInMainMenu()
	{
		LoadingNEw loading = Make<LoadingNEw>();
		loading.LoadingPAnel = new GameObject();
		// Any level name but MainMenu must leave the panel hidden.
		Application.loadedLevelName = "Hunt";
		Engine.Frame();
		Assert.False(loading.LoadingPAnel.activeSelf);
		Application.loadedLevelName = "MainMenu";
		Engine.Frame();
		Assert.True(loading.LoadingPAnel.activeSelf);
	}

	static LoadingScreen Menu()
	{
		Engine.scenes = new() { "MainMenu", "Hunt" };
		MenuManager menu = Make<MenuManager>();
		menu.loadingScreen = new GameObject();
		// Deactivated first, so LoadingScreen gets no Awake or OnEnable until LoadScene switches
		// the screen on.
		menu.loadingScreen.SetActive(false);
		LoadingScreen screen = menu.loadingScreen.AddComponent<LoadingScreen>();
		screen.menuMan = menu;
		screen.loadingBar = Make<Image>();
		return screen;
	}

	[Fact]
	public void LoadingScreenFollowsProgress()
	{
		LoadingScreen screen = Menu();
		screen.menuMan.LoadScene(1);
		// The stub adds 0.25 progress per frame, so two frames give 0.5, which the bar mirrors.
		Frames(2);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(1, Count("ShowNativeAd"));
		Assert.Equal(0.5f, screen.loadingBar.fillAmount);
	}

	[Fact]
	public void GameModeShowsAdsAndSaves()
	{
		ModeSelection selection = Make<ModeSelection>();
		selection.InfiniteMode();
		selection.LevelMode();
		// Counts are non-negative whole numbers, so the product is 1 only when each of the three
		// calls was logged exactly once.
		Assert.Equal(1, Count("ShowBanner 1") * Count("ShowInterstitial 1") * Count("ShowInterstitial 0"));
		// Setting INFINITE first shows that Load overwrites the field from PlayerPrefs, where
		// LEVEL is what remains.
		DataCentre.SelectedMode = LevelType.INFINITE;
		DataCentre.Load();
		Assert.Equal(LevelType.LEVEL, DataCentre.SelectedMode);
	}

	[Fact]
	public void DifficultySavesAndLoadsTheLevel()
	{
		MenuManager menu = Menu().menuMan;
		Mode mode = Make<Mode>();
		mode.HardMode();
		Assert.True(menu.loadingScreen.activeSelf);
		// Resetting to 0 means the 2 asserted later must come back during the frames, not from
		// HardMode's own assignment.
		DataCentre.Infinite_Mode = 0;
		// Four steps of 0.25 complete the load of scene 1, named Hunt.
		Frames(4);
		Assert.Equal(2, DataCentre.Infinite_Mode);
		Assert.Equal("Hunt", Application.loadedLevelName);
		// Deactivating sends OnDisable to the Mode component, and the test expects exactly one
		// HideBanner from it.
		mode.gameObject.SetActive(false);
		Assert.Equal(1, Count("HideBanner"));
	}
}
