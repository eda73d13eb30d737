using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// A crafted campfire, with the burning campfire and its cooking slots inside, all switched off
/// until it is lit.
/// </summary>
public class CampfireTests : Scene
{
	readonly CraftingAndHealthMsgs messages;
	readonly GameObject crafted, fire, fireTrigger, slot1, slot2, slot3, slot4;
	readonly FireBurning burning;

	public CampfireTests()
	{
		messages = Canvas();
		Make("MissionCanvas", "missioncanvas").AddComponent<CraftingMissions>();
		crafted = Body("CraftedCampFire");
		crafted.AddComponent<vp_Remover>().enabled = false;
		fire = Body("DynamicCampFire", parent: crafted);
		fireTrigger = Body("FireTrigger", parent: crafted);
		burning = fire.AddComponent<FireBurning>();
		foreach (var script in new Behaviour[] { burning, fire.AddComponent<PlayerVitalsFire>(), fire.AddComponent<CookingTrigger>(),
			fire.AddComponent<CookingTriggerFish>(), fire.AddComponent<CookingPotTrigger>(), fire.AddComponent<BoilWaterTrigger>() })
			script.enabled = false;
		var placement = crafted.AddComponent<CampfireItemPlacementTrigger>();
		placement.CkPos1 = fire.GetComponent<CookingTrigger>().CkPos1 = slot1 = Make("CkPos1", parent: fire);
		placement.CkPos2 = fire.GetComponent<CookingTriggerFish>().CkPos2 = slot2 = Make("CkPos2", parent: fire);
		placement.CkPos3 = fire.GetComponent<BoilWaterTrigger>().CkPos3 = slot3 = Make("CkPos3", parent: fire);
		placement.CkPos4 = fire.GetComponent<CookingPotTrigger>().CkPos4 = slot4 = Make("CkPos4", parent: fire);
		fire.GetComponent<CookingPotTrigger>().DynamicCampFire = burning.DynamicCampFire = fire;
		burning.CraftedCampfire = crafted;
		burning.FireTrigger = fireTrigger;
		burning.FireWoodLitText = Make("FireWoodLitText").AddComponent<Text>();
		Fill(burning, fire);
	}

	Behaviour[] Switched()
	{
		return new Behaviour[] { burning, fire.GetComponent<PlayerVitalsFire>(), fire.GetComponent<CookingTrigger>(),
			fire.GetComponent<CookingTriggerFish>(), fire.GetComponent<CookingPotTrigger>() };
	}

	GameObject Burning(string name)
	{
		return (GameObject)typeof(FireBurning).GetField(name).GetValue(burning);
	}

	static GameObject DirtyBottle()
	{
		var bottle = Movable("DirtyBottle", "Dirtybtl");
		var water = bottle.AddComponent<IsBottleInfire>();
		water.CookedMsg = "Purified water";
		water.PurifiedWaterBottle = Make("PurifiedWater", parent: bottle);
		water.PurifiedWaterBottle.SetActive(false);
		return bottle;
	}

	[Fact]
	public void BowDrillLightsTheCraftedCampfireFromTheIgniteView()
	{
		var spark = fireTrigger.AddComponent<SparkFireNew>();
		spark.ShowInfo = "Light the fire with a bow drill";
		spark.DynamicCampFire = fire;
		spark.CraftedCampFire = crafted;
		spark.FireTrigger = fireTrigger;
		spark.ignitefireman = Make("IgniteFireMan");
		spark.ignitefireman.SetActive(false);
		spark.bowdrillpos = Make("BowDrillPos");
		var cameras = new[] { Make("FPSCamera").AddComponent<Camera>(), Make("WeaponCamera").AddComponent<Camera>() };
		Engine.Frame(0.5f);

		Engine.Enter(Body("Player", "Player"), fireTrigger);
		Assert.Equal("Light the fire with a bow drill", messages.MsgText.text);
		Engine.Enter(Movable("BowDrill", "BowDrill"), fireTrigger);
		Assert.All(cameras, camera => Assert.False(camera.enabled));
		Assert.True(spark.ignitefireman.activeSelf);
		Run(1.5f);
		Assert.Equal("Untagged", fire.tag);
		Run(0.5f);
		Assert.Equal("CampFire", fire.tag);
		Assert.All(Switched(), script => Assert.True(script.enabled));

		// Once lit, the trigger's collider and the script are off: a second drill lights nothing.
		Run(0.5f);
		Assert.False(fireTrigger.GetComponent<BoxCollider>().enabled || spark.enabled);
		var second = Movable("SecondBowDrill", "BowDrill");
		Engine.Enter(second, fireTrigger);
		Assert.Equal(new Vector3(5, 5, 5), second.transform.position);
		Run(2);
		Assert.All(cameras, camera => Assert.False(camera.enabled));
		Run(0.5f);
		Assert.All(cameras, camera => Assert.True(camera.enabled));
		Assert.False(spark.ignitefireman.activeSelf || fireTrigger.activeSelf);
	}

	[Fact]
	public void BowDrillLightsTheCampfireAndAFreshCopyGoesBackToTheInventory()
	{
		var inventory = Inventory();
		var spark = fireTrigger.AddComponent<SparkFire>();
		spark.DynamicCampFire = fire;
		spark.FireTrigger = fireTrigger;
		spark.Binit = Make("Binit");
		spark.bowdrill = Prefab("BowDrillPrefab", 30);
		Engine.Frame(0.5f);

		var drill = Movable("BowDrill", "BowDrill");
		Engine.Enter(drill, fireTrigger);
		Assert.Equal("CampFire", fire.tag);
		Assert.All(Switched(), script => Assert.True(script.enabled));
		Assert.True(fire.GetComponent<BoilWaterTrigger>().enabled);
		Assert.False(fireTrigger.activeSelf);
		Assert.Same(spark.Binit.transform, drill.transform.parent);
		var fresh = Assert.Single(inventory.items);
		Assert.NotSame(spark.bowdrill, fresh);
		Assert.Equal(1, inventory.CountItem(30));
		Assert.True(spark.bowdrill.activeSelf);
	}

	[Fact]
	public void FireBurnsDownLogByLogThenStopsCookingAndWarmingAndIsRemoved()
	{
		var vitals = Vitals();
		vitals.Warmth = 0;
		var player = Body("PPLAYER", "PPLAYER");
		var cooking = messages.GetComponent<CookingSmeltingInfo>();
		cooking.FireReadyForCooking = true;
		foreach (var script in Switched())
			script.enabled = true;
		fire.GetComponent<BoilWaterTrigger>().enabled = true;
		Engine.Frame(1);

		Stand(player, fire, 379);
		Assert.Equal("Time Left:119", burning.FireWoodLitText.text);
		for (int log = 1; log <= 9; log++)
		{
			Assert.Equal(log <= 7, Burning("burntlog" + log).activeSelf);
			Assert.Equal(log > 7, Burning("normallog" + log).activeSelf);
		}
		Assert.Equal(100f, vitals.Warmth);

		Stand(player, fire, 120);
		Assert.True(burning.Ashpile.activeSelf && burning.BurntWood2.activeSelf);
		Assert.False(burning.FireEffects.activeSelf || burning.FireWood.activeSelf);
		Assert.All(new Behaviour[] { burning, fire.GetComponent<PlayerVitalsFire>(), fire.GetComponent<CookingTrigger>(),
			fire.GetComponent<BoilWaterTrigger>() }, script => Assert.False(script.enabled));
		Assert.False(cooking.FireReadyForCooking);
		vitals.Warmth = 50;
		Stand(player, fire, 9);
		Assert.Equal(50f, vitals.Warmth);
		Assert.True(crafted != null);
		Run(1, 1);
		Assert.True(crafted == null);
	}

	[Fact]
	public void LitCampfireWarmsThePlayerStandingInItUntilTheyLeave()
	{
		var vitals = Vitals();
		vitals.Warmth = 50;
		var player = Body("PPLAYER", "PPLAYER");
		Engine.Frame(1);

		Stand(player, fire, 5);
		Assert.Equal(50f, vitals.Warmth);
		fire.GetComponent<PlayerVitalsFire>().enabled = true;
		Stand(player, fire, 10);
		Assert.Equal(60f, vitals.Warmth);
		Engine.Stay(player, fire);
		Engine.Exit(player, fire);
		Run(5, 1);
		Assert.Equal(60f, vitals.Warmth);
	}

	[Fact]
	public void MeatAndFishCookOnTheFireAndTheFishCompletesItsMission()
	{
		fire.GetComponent<CookingTrigger>().enabled = fire.GetComponent<CookingTriggerFish>().enabled = true;
		var meat = Movable("RawMeat", "Rawmeat");
		var meatCooking = meat.AddComponent<IsFoodOnTheCampfire>();
		meatCooking.CookedMsg = "Meat is cooked";
		var fish = Movable("RawFish", "RawFish");
		var fishCooking = fish.AddComponent<IsFishonCampfire>();
		fishCooking.CookedMsg = "Fish is cooked";
		foreach (var part in Fill(meatCooking, meat).Concat(Fill(fishCooking, fish)))
			part.SetActive(false);
		Engine.Frame(0.5f);

		Engine.Enter(meat, fire);
		Engine.Enter(fish, fire);
		Assert.Same(slot1.transform, meat.transform.parent);
		Assert.Same(slot2.transform, fish.transform.parent);
		Assert.Equal(slot2.transform.position, fish.transform.position);
		Assert.True(meat.GetComponent<Rigidbody>().isKinematic && fish.GetComponent<Rigidbody>().isKinematic);
		Run(16);
		Assert.False(fishCooking.CookingFlames.activeSelf);
		Run(0.5f);
		Assert.True(fishCooking.CookingFlames.activeSelf);
		Assert.False(meatCooking.CookingFlames.activeSelf);
		Run(4);
		Assert.True(meatCooking.CookingFlames.activeSelf);
		Run(6);
		Assert.Equal("Fish is cooked", messages.MsgText.text);
		Run(3);
		Assert.True(fish == null);
		Assert.True(fishCooking.CookedFish.activeSelf);
		Assert.Null(fishCooking.CookedFish.transform.parent);
		Assert.Equal(1, PlayerPrefs.GetInt("CookFish"));
		Run(8);
		Assert.Equal("Meat is cooked", messages.MsgText.text);
		Assert.True(meat != null);
		Run(3);
		Assert.True(meat == null);
		Assert.True(meatCooking.CookedMeat.activeSelf);
		Assert.Null(meatCooking.CookedMeat.transform.parent);
	}

	[Fact]
	public void MeatFishAndPotSnapToTheirSlotsOnTheCraftedFire()
	{
		Engine.Frame(0.5f);
		var items = new[] { Movable("Meat", "Rawmeat"), Movable("Fish", "RawFish"), Movable("Pot", "MetalPot"), Movable("Stone", "Stone") };
		foreach (var item in items)
			Engine.Enter(item, crafted);

		Assert.Equal(new[] { slot1.transform, slot2.transform, slot4.transform, null }, items.Select(item => item.transform.parent));
		Assert.Equal(new[] { true, true, true, false }, items.Select(item => item.GetComponent<Rigidbody>().isKinematic));
		Assert.Equal(slot4.transform.position, items[2].transform.position);
		Assert.Equal(new Vector3(5, 5, 5), items[3].transform.position);
	}

	[Fact]
	public void PotOnTheFireBoilsADirtyBottleIntoPurifiedWaterUntilThePotIsTaken()
	{
		var potSlot = fire.GetComponent<CookingPotTrigger>();
		potSlot.enabled = true;
		var boiling = fire.GetComponent<BoilWaterTrigger>();
		var take = Body("PotTrigger").AddComponent<TakePotTrigger>();
		take.DynamicCampFire = fire;
		take.ShowInfo = "Take the pot";
		var pot = potSlot.pot = Movable("Pot", "MetalPot");
		var bottle = DirtyBottle();
		var water = bottle.GetComponent<IsBottleInfire>();
		Engine.Frame(0.5f);

		Engine.Enter(bottle, fire);
		Assert.Null(bottle.transform.parent);
		Engine.Enter(pot, fire);
		Assert.Same(slot4.transform, pot.transform.parent);
		Engine.Frame(0.5f);
		Assert.True(boiling.enabled && boiling.FireHasPot);
		Engine.Enter(bottle, fire);
		Assert.Same(slot3.transform, bottle.transform.parent);
		Run(28);
		Assert.Equal("Purified water", messages.MsgText.text);
		Run(2.5f);
		Assert.True(bottle == null);
		Assert.True(water.PurifiedWaterBottle.activeSelf);
		Assert.Null(water.PurifiedWaterBottle.transform.parent);
		Assert.Equal(1, PlayerPrefs.GetInt("BoilWater"));

		Engine.Enter(Body("Player", "Player"), take.gameObject);
		Assert.Equal("Take the pot", messages.MsgText.text);
		Engine.Press(KeyCode.E);
		Engine.Frame(0.5f);
		Assert.False(pot.activeSelf || boiling.enabled);
		Assert.Equal(0, slot4.transform.childCount);
		Engine.Frame(0.5f);
		Assert.False(boiling.FireHasPot);
	}

	[Fact]
	public void EmptyPotSlotStopsBoilingAndATakenPotDoesNotSnapBack()
	{
		var potSlot = fire.GetComponent<CookingPotTrigger>();
		potSlot.enabled = true;
		var boiling = fire.GetComponent<BoilWaterTrigger>();
		boiling.enabled = boiling.FireHasPot = true;
		var pot = potSlot.pot = Movable("Pot", "MetalPot");
		var button = Make("TakePotButton").AddComponent<TakePotTrigger>();
		button.DynamicCampFire = fire;
		Engine.Frame(0.5f);
		Assert.False(boiling.enabled || boiling.FireHasPot);

		Engine.Enter(pot, fire);
		button.takepotofffire();
		pot.SetActive(true);
		Engine.Enter(pot, fire);
		Assert.Null(pot.transform.parent);
	}

	[Fact]
	public void BoiledWaterReportsTheMissionOnlyWhileItIsOpen()
	{
		PlayerPrefs.SetInt("BoilWater", 1);
		// A report now would find no mission canvas and throw.
		GameObject.FindWithTag("missioncanvas").SetActive(false);
		var bottle = DirtyBottle();
		Engine.Frame(0.5f);

		bottle.GetComponent<IsBottleInfire>().boiled = true;
		Run(30.5f);
		Assert.True(bottle == null);
	}
}
