/*
 * Checks bottles, drinking, fish and animal traps, berries and apples inside one scene. The
 * constructor builds its canvas, inventory, weather clock, bin, hand icon, help and trap texts,
 * player vitals and fresh-water trigger. Used-up objects end inactive under the DeadAnimals bin,
 * which is what bin is compared against. Trap timing runs on the weather clock: one in-game hour
 * passes in sixty one-second steps here, so hour counts are read from seconds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Bottles, drinking, traps, berries and apples, with the HUD texts, the bin and the weather clock
/// of the scene.
/// </summary>
public class WaterAndFoodTests : Scene
{
	readonly CraftingAndHealthMsgs messages;
	readonly UI_Inventory inventory;
	readonly UniStormMobileWeatherSystem_C weather;
	readonly PlayerVitalsExample vitals;
	readonly GameObject player, freshWater, bin;
	readonly Text helpText, trapText;
	readonly Image hand;

	public WaterAndFoodTests()
	{
		messages = Canvas();
		inventory = Inventory();
		weather = Weather();
		bin = Make("DeadAnimals", "DeadAnimals");
		hand = Make("HandWater").AddComponent<Image>();
		// The hand icon starts hidden, so the drink trigger can be seen switching it on.
		hand.enabled = false;
		helpText = Make("HelpText").AddComponent<Text>();
		trapText = Make("TrapTextInteract").AddComponent<Text>();
		vitals = Vitals();
		player = Body("PPLAYER", "PPLAYER");
		freshWater = Body("FreshWater");
		freshWater.AddComponent<DrinkWaterTrigger>();
	}

	/// <summary>
	/// Makes an empty bottle tagged Emptybtl that can be binned. The filled bottles that Fill
	/// returns stay hidden until one is handed out.
	/// </summary>
	static GameObject EmptyBottle()
	{
		var bottle = Body("EmptyBottle", "Emptybtl");
		bottle.AddComponent<PassToBin>();
		foreach (var filled in Fill(bottle.AddComponent<IsBottleinWater>(), bottle))
			filled.SetActive(false);
		return bottle;
	}

	[Fact]
	public void EmptyBottlesFillWithFreshOrSaltyWaterIntoTheInventory()
	{
		var sea = Body("Sea");
		sea.AddComponent<DrinkSeaWaterTrigger>();
		var pond = Body("Pond");
		pond.AddComponent<FillWaterTrigger>();
		var bottles = new[] { EmptyBottle(), EmptyBottle(), EmptyBottle() };
		Engine.Frame(0.5f);

		// Fresh water gives a fresh bottle. The sea and the pond both give a dirty one with the
		// salty message; the text is cleared first, so the pond can be seen setting it again.
		Engine.Enter(bottles[0], freshWater);
		Assert.Equal("Filled Bottle With Fresh Water", messages.MsgText.text);
		Engine.Enter(bottles[1], sea);
		Assert.Equal("Filled Bottle With Salty Water", messages.MsgText.text);
		messages.MsgText.text = "";
		Engine.Enter(bottles[2], pond);
		Assert.Equal("Filled Bottle With Salty Water", messages.MsgText.text);

		var filling = bottles.Select(bottle => bottle.GetComponent<IsBottleinWater>()).ToArray();
		// The inventory keeps the order of entry. The filled bottles are inactive with no parent,
		// while the empty ones end inactive under the bin.
		Assert.Equal(new[] { filling[0].FreshWaterBottle, filling[1].DirtyWaterBottle, filling[2].DirtyWaterBottle }, inventory.items);
		Assert.All(inventory.items, filled => Assert.True(!filled.activeSelf && filled.transform.parent == null));
		Assert.All(bottles, bottle => Assert.True(!bottle.activeSelf && bottle.transform.parent == bin.transform));
	}

	[Fact]
	public void PlayerDrinksFreshWaterWithEOnlyWhileInside()
	{
		vitals.Water = 20;
		Engine.Frame(0.5f);

		// Inside, the help text and hand show, and E raises Water from 20 to 100. After leaving,
		// both clear and E does nothing.
		Engine.Enter(player, freshWater);
		Assert.Equal("Drink Fresh Water ?", helpText.text);
		Assert.True(hand.enabled);
		Engine.Press(KeyCode.E);
		Engine.Frame(0.5f);
		Assert.Equal(100f, vitals.Water);
		Engine.Exit(player, freshWater);
		Assert.Equal("", helpText.text);
		Assert.False(hand.enabled);

		vitals.Water = 20;
		Engine.Press(KeyCode.E);
		Engine.Frame(0.5f);
		Assert.Equal(20f, vitals.Water);
	}

	[Fact]
	public void FishTrapInWaterCatchesAFishEveryTwentyHoursAndIsBinnedAtAHundred()
	{
		var trap = Body("FishTrap", "FishTrap");
		trap.AddComponent<PassToBin>();
		var fishing = trap.AddComponent<FishTrap>();
		fishing.FishSpawn = Prefab("RawFish", 5);
		Engine.Frame(1);
		// Out of water, 120 seconds pass without a single hour being counted.
		Run(120, 1);
		Assert.Equal(0, fishing.hourspast);

		Engine.Enter(trap, freshWater);
		// With the minute counter at 58, no hour has passed after two seconds, and the first
		// counts on the third. Nineteen more hours at 60 seconds is 1140 seconds, plus one, which
		// reaches 20 hours and a caught fish.
		weather.minuteCounter = 58;
		Run(2, 1);
		Assert.Equal(0, fishing.hourspast);
		Run(1, 1);
		Assert.Equal(1, fishing.hourspast);
		Run(1141, 1);
		Assert.Equal(20, fishing.hourspast);
		Assert.True(fishing.FishCaught);
		Engine.Enter(player, trap);
		Assert.Equal("You trapped a fish", trapText.text);
		Assert.Equal("Take fish ?", helpText.text);

		// Taking the fish resets the hour count, adds one raw fish (5) and sets both texts.
		Engine.Press(KeyCode.E);
		Run(2, 1);
		Assert.Equal(0, fishing.hourspast);
		Assert.Equal(1, inventory.CountItem(5));
		Assert.Equal("Picked up Raw Fish", messages.MsgText.text);
		Assert.Equal("Empty fish trap", trapText.text);

		// After 6060 more seconds, 101 hours at this rate, the trap is binned with its texts
		// cleared. No second fish reaches the inventory.
		Run(6060, 1);
		Assert.False(trap.activeSelf);
		Assert.Same(bin.transform, trap.transform.parent);
		Assert.Equal("", trapText.text + helpText.text);
		Assert.Equal(1, inventory.CountItem(5));
	}

	[Fact]
	public void AnimalTrapClosesAtTwentyHoursAndOpensWhenTheMeatIsTaken()
	{
		var trap = Body("AnimalTrap");
		trap.AddComponent<PassToBin>();
		var trapping = trap.AddComponent<AnimalTrap>();
		trapping.AnimalSpawn = Prefab("RawMeat", 6);
		Fill(trapping, trap);
		trapping.trpclosed.transform.position = new Vector3(0, -1, 0);
		trapping.trpopen.transform.position = new Vector3(0, 1, 0);
		Engine.Frame(1);

		// 1201 seconds is 20 hours plus one step. The door moves to the closed marker and the
		// latch hides. Taking the meat moves the door back to the open marker and shows the latch.
		Run(1201, 1);
		Assert.True(trapping.AnimalCaught);
		Assert.Equal(trapping.trpclosed.transform.position, trapping.trapdoor.transform.position);
		Assert.False(trapping.traplatch.activeSelf);
		Engine.Enter(player, trap);
		Engine.Press(KeyCode.E);
		Run(2, 1);
		Assert.Equal(1, inventory.CountItem(6));
		Assert.Equal("Picked up Raw Meat", messages.MsgText.text);
		Assert.Equal(trapping.trpopen.transform.position, trapping.trapdoor.transform.position);
		Assert.True(trapping.traplatch.activeSelf);

		Run(6060, 1);
		Assert.False(trap.activeSelf);
		Assert.Same(bin.transform, trap.transform.parent);
	}

	[Fact]
	public void EachEInsideTheBushEatsABerry()
	{
		var bush = Make("BerryBush").AddComponent<BerryBushTrigger>();
		var berries = Body("BerryTrigger");
		berries.AddComponent<EatBerryTrigger>().BerryBush = bush.gameObject;
		vitals.Food = 50;
		Engine.Frame(0.5f);
		// Pressing E outside the berry trigger eats nothing.
		Engine.Press(KeyCode.E);
		Engine.Frame(0.5f);
		Assert.Equal(0, bush.BerrysAte);

		Engine.Enter(vitals.gameObject, berries);
		Assert.Equal("Press Hand Button To Eat Berrys", messages.MsgText.text);
		for (int berry = 0; berry < 2; berry++)
		{
			// Each E inside eats one berry for one Food, taking it from 50 to 52.
			Engine.Press(KeyCode.E);
			Engine.Frame(0.5f);
		}
		Assert.Equal(2, bush.BerrysAte);
		Assert.Equal(52f, vitals.Food);
		Engine.Exit(vitals.gameObject, berries);
		Assert.Equal("", messages.MsgText.text);
	}

	[Fact]
	public void EachEntryEatsAnAppleForFiveHealth()
	{
		var health = player.AddComponent<PlayerHealth1>();
		var minimap = Make("MiniMapCircle").AddComponent<PlayerMsgManager>();
		minimap.PlayerMsg = Make("PlayerMsg").AddComponent<Text>();
		var crunch = Make("Apple").AddComponent<AudioSource>();
		var tree = Body("AppleTree");
		tree.AddComponent<EatFishtrigger>();
		Engine.Frame(0.5f);

		// An object tagged Animal eats nothing. Each player entry, including one after leaving,
		// adds 5 health with the crunch sound and the minimap text: 100 goes to 105, then 110, so
		// health is not capped at 100.
		Engine.Enter(Body("Boar", "Animal"), tree);
		Assert.Equal(100f, health.health);
		Assert.False(crunch.isPlaying);
		Engine.Enter(player, tree);
		Assert.Equal(105f, health.health);
		Assert.True(crunch.isPlaying);
		Assert.Equal("You ate an apple, + 5 Health", minimap.PlayerMsg.text);
		Engine.Exit(player, tree);
		Engine.Enter(player, tree);
		Assert.Equal(110f, health.health);
	}
}
