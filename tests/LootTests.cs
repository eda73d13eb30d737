/*
 * Drives floating loot, treasure items, the rope hook and the message panels through frames of one
 * scene, then checks what ends up in the inventory, in PlayerPrefs and on screen. The constructor
 * builds the objects these components look up: a text object, an inventory, a HookLootMsgs whose
 * message objects are animated and hidden, a hook at (0, 10, 0) and a mission canvas. The Floating
 * and Treasure helpers make loot that is wired to those objects. Each test advances a first frame
 * before it acts, then reads state at fixed points on the frame clock.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Floating loot and treasure on the hook, the rope hook and the message panels.
/// </summary>
public class LootTests : Scene
{
	readonly UI_Inventory inventory;
	readonly HookLootMsgs msgs;
	readonly GameObject hook;

	public LootTests()
	{
		Make("MsgTextInteract").AddComponent<Text>();
		inventory = Inventory();
		msgs = Make("HookPickups", "HookPickups").AddComponent<HookLootMsgs>();
		// Every object that Fill returns for the message holder gets an Animation and starts
		// hidden. A shown message can then be told by activeSelf, and its slide by the clip that
		// is playing.
		foreach (var msg in Fill(msgs))
		{
			msg.AddComponent<Animation>();
			msg.SetActive(false);
		}
		hook = Make("Hook", "HookAttach");
		// The hook sits at (0, 10, 0), so an item that was moved onto it can be told apart from
		// one left where it was spawned.
		hook.transform.position = new Vector3(0, 10, 0);
		Make("MissionCanvas", "missioncanvas").AddComponent<CraftingMissions>();
	}

	/// <summary>
	/// Builds a floating item whose five loot prefabs carry the numbers 1 to 5. These are the
	/// values later passed to CountItem. The item field points at the item's own object.
	/// </summary>
	static AttatchToHook Floating(string name)
	{
		var loot = Body(name).AddComponent<AttatchToHook>();
		loot.item = loot.gameObject;
		loot.apples = Prefab("Apple", 1);
		loot.bannana = Prefab("Banana", 2);
		loot.animalfat = Prefab("AnimalFat", 3);
		loot.planks = Prefab("Plank", 4);
		loot.logs = Prefab("Log", 5);
		return loot;
	}

	/// <summary>
	/// Builds a treasure item that points at the shared inventory. It gets its own pickup and cash
	/// audio sources, so each can be checked as playing.
	/// </summary>
	TreasureItem Treasure(string name)
	{
		var treasure = Body(name).AddComponent<TreasureItem>();
		treasure.item = treasure.gameObject;
		treasure.inventory = inventory.gameObject;
		treasure.Pickupsound = Make(name + "Pickup").AddComponent<AudioSource>();
		treasure.CashSound = Make(name + "Cash").AddComponent<AudioSource>();
		return treasure;
	}

	[Fact]
	public void HookedBarrelHangsOnTheHookPaysItsBundleAndIsRemoved()
	{
		var barrel = Floating("Barrel");
		barrel.isbarrel = true;
		Engine.Frame(0.5f);

		// After attach nothing is paid an eighth of a second later. By a quarter second the barrel
		// is parented to the hook, sits on it and has its collider off. It is destroyed between
		// three eighths and half a second.
		barrel.attach();
		Engine.Frame(0.125f);
		Assert.Empty(inventory.items);
		Engine.Frame(0.125f);
		Assert.Same(hook.transform, barrel.transform.parent);
		Assert.Equal(hook.transform.position, barrel.transform.position);
		Assert.False(barrel.GetComponent<BoxCollider>().enabled);
		// In Floating, numbers 1 to 4 are apples, bananas, animal fat and planks, so one barrel
		// pays 2, 2, 2 and 10.
		Assert.Equal(new[] { 2, 2, 2, 10 }, new[] { 1, 2, 3, 4 }.Select(inventory.CountItem));
		Assert.True(msgs.barrelmsg.activeSelf);
		Assert.True(msgs.barrelmsg.GetComponent<Animation>().IsPlaying("MessageSlideIn"));
		Engine.Frame(0.125f);
		// Unity's overloaded == treats a destroyed object as null, which is how removal is seen
		// here.
		Assert.True(barrel != null);
		Engine.Frame(0.125f);
		Assert.True(barrel == null);
	}

	[Fact]
	public void GrabbedLootPaysOnlyItsFirstFlagAndLootWithoutAFlagStays()
	{
		var planks = Floating("Planks");
		// Both flags are set, yet only the planks payout follows: five items, all number 4, and
		// only the planks message shown.
		planks.isplanks = planks.islog = true;
		var driftwood = Floating("Driftwood");
		Engine.Frame(0.5f);

		planks.GrabItem();
		// Driftwood has no flag set, so grabbing it adds nothing and it is never destroyed.
		driftwood.GrabItem();
		Assert.Equal(5, inventory.items.Count);
		Assert.Equal(5, inventory.CountItem(4));
		Assert.True(msgs.planksmsg.activeSelf);
		Assert.False(msgs.logsmsg.activeSelf);
		Engine.Frame(0.5f);
		Assert.True(planks == null);
		Assert.True(driftwood != null);
	}

	[Fact]
	public void LootGoesBackToOneOfItsSpawnPoints()
	{
		var loot = Floating("Crate");
		// Thirteen spawn points are placed at x = 0 to 12. Over 300 calls, the loot must land on
		// every one of them and nowhere else.
		loot.SpawnPoints = Enumerable.Range(0, 13).Select(point => Make("SpawnPoint" + point)).ToArray();
		for (int point = 0; point < 13; point++)
			loot.SpawnPoints[point].transform.position = new Vector3(point, 1, 0);

		var reached = new HashSet<Vector3>();
		for (int call = 0; call < 300; call++)
		{
			loot.BacktoSpawnPointPosition();
			reached.Add(loot.transform.position);
		}
		Assert.Equal(loot.SpawnPoints.Select(point => point.transform.position).ToHashSet(), reached);
	}

	[Fact]
	public void CommonMessagesSlideOutAfterThreeSecondsAndRareOnesStayLonger()
	{
		Engine.Frame(0.5f);
		// Both messages are shown at the same moment, and both start sliding out at 3 seconds. The
		// logs message is hidden at 5 seconds, the treasure-chest message only at 7.
		msgs.Showlogsmsg();
		msgs.Showtreasurechestmsg();
		Run(2.5f);
		Assert.True(msgs.logsmsg.GetComponent<Animation>().IsPlaying("MessageSlideIn"));
		Run(0.5f);
		Assert.True(msgs.logsmsg.GetComponent<Animation>().IsPlaying("Messsageslideout"));
		Assert.True(msgs.treasurechestmsg.GetComponent<Animation>().IsPlaying("Messsageslideout"));
		Run(2);
		Assert.False(msgs.logsmsg.activeSelf);
		Assert.True(msgs.treasurechestmsg.activeSelf);
		Run(2);
		Assert.False(msgs.treasurechestmsg.activeSelf);
	}

	[Fact]
	public void OpenedChestAddsItsCoinsCountsACrateAndStaysFound()
	{
		// Starting from 1200 coins, opening a treasure chest adds 5000 to reach 6200. It also sets
		// the chest's found flag to 1 and counts one crate.
		PlayerPrefs.SetInt("PLAYER_COINS", 1200);
		var chest = Treasure("Chest");
		chest.istreasurechest = true;
		Engine.Frame(0.5f);

		chest.OpenCrate();
		Assert.Equal(6200, PlayerPrefs.GetInt("PLAYER_COINS"));
		Assert.Equal(1, PlayerPrefs.GetInt("foundtreasurechest"));
		Assert.Equal(1, PlayerPrefs.GetInt("CratesFound"));
		Assert.True(msgs.treasurechestmsg.activeSelf);
		Assert.True(chest.Pickupsound.isPlaying && chest.CashSound.isPlaying);
		Engine.Frame(0.5f);
		Assert.True(chest == null);

		// A second chest with the same flag is switched off at start, because the found flag saved
		// in PlayerPrefs stays set.
		var later = Treasure("Chest");
		later.istreasurechest = true;
		Engine.Frame(0.5f);
		Assert.False(later.gameObject.activeSelf);
	}

	[Fact]
	public void HookedCoinPotHangsOnTheHookAndAddsAThousand()
	{
		var pot = Treasure("CoinPot");
		pot.iscoinpot3 = true;
		Engine.Frame(0.5f);

		// A pot with the third-pot flag is hooked like a barrel. It ends with 1000 coins saved,
		// its own found flag set and one crate counted.
		pot.attach();
		Engine.Frame(0.5f);
		Assert.Same(hook.transform, pot.transform.parent);
		Assert.False(pot.GetComponent<BoxCollider>().enabled);
		Assert.Equal(1000, PlayerPrefs.GetInt("PLAYER_COINS"));
		Assert.Equal(1, PlayerPrefs.GetInt("foundcoinpot3"));
		Assert.Equal(1, PlayerPrefs.GetInt("CratesFound"));
		Assert.True(msgs.coinpotmsg.activeSelf);
	}

	[Fact]
	public void WeaponCrateGivesTheWeaponAndTwoAmmoAndTheAmmoPackFifteen()
	{
		// Shells come from both crates. The shotgun crate gives one shotgun (20) and 2 shells, and
		// the ammo pack gives 5 each of shells, rifle and SMG ammo. Shells total 2 + 5 = 7, and
		// two crates are counted.
		var crate = Treasure("ShotgunCrate");
		crate.isshotgun = true;
		crate.shotgun = Prefab("Shotgun", 20);
		crate.shotgunammo = Prefab("Shells", 21);
		var pack = Treasure("AmmoPack");
		pack.isammopack = true;
		pack.shotgunammo = crate.shotgunammo;
		pack.assaultrifleammo = Prefab("RifleAmmo", 22);
		pack.smgammo = Prefab("SmgAmmo", 23);
		Engine.Frame(0.5f);

		crate.OpenCrate();
		pack.OpenCrate();
		Assert.Equal(new[] { 1, 7, 5, 5 }, new[] { 20, 21, 22, 23 }.Select(inventory.CountItem));
		Assert.Equal(2, PlayerPrefs.GetInt("CratesFound"));
		Assert.True(msgs.shotgunmsg.activeSelf && msgs.ammocratemsg.activeSelf);
	}

	[Fact]
	public void FKeyCastsTheRopeHookAndThenRestoresTheArm()
	{
		var rope = Make("RopeHook").AddComponent<RopeHookController>();
		foreach (var part in Fill(rope))
			part.AddComponent<Animation>();
		// anim is the grab hook's own Animation, so the speed of its RopeHook clip can be read
		// back.
		rope.anim = rope.GrabHook.GetComponent<Animation>();
		rope.GrabHookTrigger.SetActive(false);
		Engine.Frame(0.5f);

		// Half a second after F, the button is hidden and the arm plays its cast. After a second,
		// the arm is hidden, the grab trigger is on and RopeHook plays at speed 0.5. One second
		// later the arm and button are back and the trigger is off.
		Engine.Press(KeyCode.F);
		Engine.Frame(0.5f);
		Assert.False(rope.RopeHookbtn.activeSelf);
		Assert.True(rope.RopeHookArm.GetComponent<Animation>().IsPlaying("CastFishingLine"));
		Engine.Frame(0.5f);
		Assert.False(rope.RopeHookArm.activeSelf);
		Assert.True(rope.GrabHookTrigger.activeSelf);
		Assert.Equal(0.5f, rope.anim["RopeHook"].speed);
		Assert.True(rope.GrabHook.GetComponent<Animation>().IsPlaying("RopeHook"));
		Run(1);
		Assert.True(rope.RopeHookArm.activeSelf && rope.RopeHookbtn.activeSelf);
		Assert.False(rope.GrabHookTrigger.activeSelf);

		// CloseRopeHook and OpenRopeHook hide and show the arm and button together, outside the F
		// cycle.
		rope.CloseRopeHook();
		Assert.False(rope.RopeHookArm.activeSelf || rope.RopeHookbtn.activeSelf);
		rope.OpenRopeHook();
		Assert.True(rope.RopeHookArm.activeSelf && rope.RopeHookbtn.activeSelf);
	}

	[Fact]
	public void MessagesShowOnThePanelAndClearAfterFiveSeconds()
	{
		var messages = Canvas();
		var panel = messages.PlayerMessages.GetComponent<Image>();
		Engine.Frame(0.5f);

		// Chopping shows the panel, both texts and the chop sound. Five seconds later both texts
		// are empty and the panel image is off.
		messages.AddChoppedWoodInventoryMsgs();
		Assert.True(panel.enabled);
		Assert.Equal("Chopped Log", messages.MsgText.text);
		Assert.Equal("10 x Wood Planks Added To Inventory", messages.MsgTextinv.text);
		Assert.True(messages.chopwoodaudio.GetComponent<AudioSource>().isPlaying);
		Run(5);
		Assert.Equal("", messages.MsgText.text + messages.MsgTextinv.text);
		Assert.False(panel.enabled);

		// The coin-pot text is still there at 4.5 seconds and gone at 5.
		messages.Potloot0();
		Run(4.5f);
		Assert.Equal("You Found 1000 x Gold Coins", messages.MsgText.text);
		Run(0.5f);
		Assert.Equal("", messages.MsgText.text);
	}
}
