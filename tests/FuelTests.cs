/*
 * Tests for refuelling, the fuel display, the fireplace and the workbench. Each test builds a
 * small world from the Scene helpers, sends trigger contacts and frames through Engine, then
 * checks fuel, inventory counts, UI objects and vitals. The constructor makes an inventory, the
 * DeadAnimals bin, the truck's enter trigger and a PPLAYER-tagged body for every test. The helpers
 * below wire petrol cans, the truck fuel point and a fireplace to those objects. Every test runs
 * at least one frame before its first contact.
 */
using UnityStandardAssets.Vehicles.Aeroplane;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Refuelling, the fuel display, the fireplace and the workbench.
/// </summary>
public class FuelTests : Scene
{
	readonly UI_Inventory inventory;
	readonly EnterPickup truck;
	/// <summary>
	/// bin is where spent petrol cans are expected to end up parented. player is tagged PPLAYER,
	/// not Player, which matters in the fuel display test.
	/// </summary>
	readonly GameObject bin, player;

	public FuelTests()
	{
		inventory = Inventory();
		bin = Make("DeadAnimals", "DeadAnimals");
		truck = Make("EnterTrigger").AddComponent<EnterPickup>();
		player = Body("PPLAYER", "PPLAYER");
	}

	static GameObject PetrolCan()
	{
		var can = Body("PetrolCan", "Petrol");
		can.AddComponent<vp_DamageHandler>();
		// The can is given itself as PassToAnimalBin. Spent cans are then expected to be inactive,
		// with the damage handler off, and to sit under bin.
		can.AddComponent<FiilTank>().PassToAnimalBin = can;
		return can;
	}

	FuelTruckTrigger TruckFuelPoint()
	{
		var point = Body("TruckFuelPoint").AddComponent<FuelTruckTrigger>();
		point.EnterTrigger = truck.gameObject;
		point.UltimateInventoryPro = inventory.gameObject;
		// All three fuel points share this id-3 prefab, so three refuels should leave three id-3
		// items.
		point.EmptyWaterBottle = Prefab("EmptyBottle", 3);
		return point;
	}

	FirePlaceBurning Fireplace(PlayerVitalsExample vitals)
	{
		Canvas();
		var fireplace = Body("FirePlace").AddComponent<FirePlaceBurning>();
		fireplace.AdvancedPlayerMobile = vitals.gameObject;
		// Fill creates blank, fireplace-parented objects for every unset GameObject field,
		// including Flames, the buttons and spawncharcpos. They are hidden next so the tests can
		// see them being switched on.
		Fill(fireplace, fireplace.gameObject);
		foreach (var part in new[] { fireplace.Flames, fireplace.AddWoodButton, fireplace.DontHaveWood })
			part.SetActive(false);
		fireplace.spawncharcpos.transform.position = new Vector3(0, 0, 2);
		return fireplace;
	}

	[Fact]
	public void PetrolCansRefuelTheTruckBoatAndPlane()
	{
		// A single id-16 item is picked up. After the three refuels none is expected to remain.
		inventory.PickupItem(Prefab("PetrolCanItem", 16));
		var truckPoint = TruckFuelPoint();
		var boat = Make("BoatEnterTrigger").AddComponent<EnterSpeedBoat>();
		var boatPoint = Body("BoatFuelPoint").AddComponent<FuelFillBoat>();
		boatPoint.BoatEnterTrigger = boat.gameObject;
		boatPoint.UltimateInventoryPro = inventory.gameObject;
		boatPoint.EmptyWaterBottle = truckPoint.EmptyWaterBottle;
		var plane = Make("EnterPlane").AddComponent<EnterAirPlane>();
		var planePoint = Body("PlaneFuelPoint").AddComponent<FuelFillAirplane>();
		planePoint.EnterPlane = plane.gameObject;
		planePoint.UltimateInventoryPro = inventory.gameObject;
		planePoint.EmptyWaterBottle = truckPoint.EmptyWaterBottle;
		var cans = new[] { PetrolCan(), PetrolCan(), PetrolCan() };
		Engine.Frame(0.5f);

		Engine.Enter(cans[0], truckPoint.gameObject);
		Engine.Enter(cans[1], boatPoint.gameObject);
		Engine.Enter(cans[2], planePoint.gameObject);
		// One can brings each vehicle from 0 to 50.
		Assert.Equal(new[] { 50f, 50f, 50f }, new[] { truck.Fuel, boat.Fuel, plane.Fuel });
		Assert.Equal(3, inventory.CountItem(3));
		Assert.Equal(0, inventory.CountItem(16));
		Assert.All(cans, can => Assert.False(can.activeSelf || can.GetComponent<vp_DamageHandler>().enabled));
		Assert.All(cans, can => Assert.Same(bin.transform, can.transform.parent));
	}

	[Fact]
	public void OnlyPetrolRefuelsAndACanFillsTheTruckByHand()
	{
		var point = TruckFuelPoint();
		var can = PetrolCan();
		// Retagged from Petrol to Water, the can should be ignored by the point: no fuel, no item,
		// and the can stays active.
		can.tag = "Water";
		Engine.Frame(0.5f);

		Engine.Enter(can, point.gameObject);
		Assert.Equal(0f, truck.Fuel);
		Assert.True(can.activeSelf);
		Assert.Empty(inventory.items);
		// Calling fillup directly still gives 50 fuel and hides the can, whatever its tag.
		can.GetComponent<FiilTank>().fillup();
		Assert.Equal(50f, truck.Fuel);
		Assert.False(can.activeSelf);
	}

	[Fact]
	public void FuelDisplayShowsTheTrucksFuelWhileThePlayerIsInside()
	{
		var station = Body("FuelStation").AddComponent<FuelFillHelper>();
		Fill(station);
		station.FillTankMsg.SetActive(false);
		var bars = new[] { station.fuelBar.AddComponent<Image>(), station.SimpleStatusBar.AddComponent<Image>() };
		var text = station.fuelTxt.AddComponent<Text>();
		// All three start disabled, so enabling them can only come from the station.
		bars[0].enabled = bars[1].enabled = text.enabled = false;
		truck.fuelBar = bars[0];
		truck.fuelTxt = text;
		// Fuel 40 is expected to show as the text "Fuel:40" and a bar fill of 0.4.
		truck.Fuel = 40;
		Engine.Frame(0.5f);

		// The PPLAYER-tagged body leaves the message and text hidden. Only the Player-tagged
		// driver below shows them.
		Engine.Enter(player, station.gameObject);
		Assert.False(station.FillTankMsg.activeSelf || text.enabled);
		var driver = Body("Player", "Player");
		Engine.Enter(driver, station.gameObject);
		Assert.True(station.FillTankMsg.activeSelf && bars[0].enabled && bars[1].enabled && text.enabled);
		Assert.Equal("Fuel:40", text.text);
		Assert.Equal(0.4f, bars[0].fillAmount);
		Engine.Exit(driver, station.gameObject);
		Assert.False(station.FillTankMsg.activeSelf || bars[0].enabled || bars[1].enabled || text.enabled);
	}

	[Fact]
	public void WoodLightsTheFireplaceWhichWarmsThePlayerAndLeavesOneCharcoal()
	{
		var vitals = Vitals();
		var fireplace = Fireplace(vitals);
		inventory.PickupItem(Prefab("Wood", 14));
		inventory.PickupItem(Prefab("Wood", 14));
		Engine.Frame(1);

		Engine.Stay(player, fireplace.gameObject);
		Assert.True(fireplace.AddWoodButton.activeSelf);
		fireplace.givewood();
		// Two wood items went in and givewood takes one.
		Assert.Equal(1, inventory.CountItem(14));
		Assert.False(fireplace.AddWoodButton.activeSelf);
		Engine.Frame(1);
		Assert.True(fireplace.Flames.activeSelf && fireplace.FirePlaceLit);
		vitals.Warmth = 0;
		// Ten one-second stays while lit raise warmth from 0 to 10, one per stay.
		Stand(player, fireplace.gameObject, 10);
		Assert.Equal(10f, vitals.Warmth);
		Engine.Stay(player, fireplace.gameObject);
		Engine.Exit(player, fireplace.gameObject);
		Run(478, 1);
		// With no contacts, 478 frames of one second add no warmth.
		Assert.Equal(10f, vitals.Warmth);

		// The player stays on while the fire goes out; the warming stops with the flames.
		Stand(player, fireplace.gameObject, 10);
		Assert.True(fireplace.Flames.activeSelf);
		// Counting the frames since givewood gives 1 + 10 + 478 + 10 = 499 seconds with flames
		// still on. The next second puts them out.
		Stand(player, fireplace.gameObject, 1);
		Assert.False(fireplace.Flames.activeSelf);
		var warmth = vitals.Warmth;
		Stand(player, fireplace.gameObject, 20);
		Assert.Equal(warmth, vitals.Warmth);
		var charcoal = GameObject.Find("Charcoal(Clone)");
		Assert.Equal(fireplace.spawncharcpos.transform.position, charcoal.transform.position);
		// Renaming the charcoal means any new clone would show up in the search. None is expected,
		// so one fire leaves one charcoal.
		charcoal.name = "FirstCharcoal";
		Run(10, 1);
		Assert.Null(GameObject.Find("Charcoal(Clone)"));
	}

	[Fact]
	public void WithoutWoodTheNoticeHidesTheButtonUntilThePlayerLeaves()
	{
		var fireplace = Fireplace(Vitals());
		Engine.Frame(1);

		fireplace.givewood();
		// With an empty inventory, givewood shows the notice and hides the button. Stay contacts
		// keep the button hidden until an exit clears the notice.
		Assert.True(fireplace.DontHaveWood.activeSelf);
		Assert.False(fireplace.AddWoodButton.activeSelf);
		Engine.Stay(player, fireplace.gameObject);
		Assert.False(fireplace.AddWoodButton.activeSelf);
		Engine.Exit(player, fireplace.gameObject);
		Assert.False(fireplace.DontHaveWood.activeSelf);
		Engine.Stay(player, fireplace.gameObject);
		Assert.True(fireplace.AddWoodButton.activeSelf);
	}

	[Fact]
	public void WorkbenchShowsTheCraftPanelOnlyWhileThePlayerIsInside()
	{
		Canvas();
		var bench = Body("Workbench");
		bench.AddComponent<WorkbenchTrigger>();
		var panels = Make("CraftPanels").AddComponent<IsPlayerAtWorkbench>();
		Fill(panels);
		Engine.Frame(0.5f);
		Assert.False(panels.CanCraft.activeSelf);
		Assert.True(panels.CantCraft.activeSelf);

		Engine.Enter(player, bench);
		// Each contact is followed by a frame before the panels are checked.
		Engine.Frame(0.5f);
		Assert.True(panels.CanCraft.activeSelf);
		Assert.False(panels.CantCraft.activeSelf);
		Engine.Exit(player, bench);
		Engine.Frame(0.5f);
		Assert.False(panels.CanCraft.activeSelf);
		Assert.True(panels.CantCraft.activeSelf);
	}
}
